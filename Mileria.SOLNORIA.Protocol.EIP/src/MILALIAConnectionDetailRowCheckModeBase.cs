/*
 * Shared logic for yes/no combo-box rows in the connection detail grid. The constructor fills the
 * list with false ("invalid") then true ("valid") and keeps the row name, the description template
 * and a default-value delegate. Attach reads the stored flag through the getter delegate, forces
 * false for devices that fail IsValidDevice, and takes editability from IsEnable. It also stores
 * the default's display string for GetDescription. Subclasses override IsValidDevice and IsEnable;
 * the base versions call a device valid when its catalog entry is not generic, and enable the row
 * exactly in that case.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowCheckModeBase: MILALIAConnectionDetailRowComboBox<bool>
    {
        /// <summary>
        /// Row label returned by strItemName, fixed at construction.
        /// </summary>
        private string m_strName = string.Empty;
        /// <summary>
        /// Format template for GetDescription, filled with the default display text.
        /// </summary>
        private string m_strDescription = string.Empty;
        /// <summary>
        /// Called on every attach of real data to produce the default value shown in the
        /// description.
        /// </summary>
        private GetDefault m_getDefaultFunc;
        public delegate bool GetDefault();


        #region プロパティ定義

        protected override string strItemName
        {
            get
            {
                return m_strName;
            }
        }
        protected override string strItemUnit
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        #endregion プロパティ定義

        public MILALIAConnectionDetailRowCheckModeBase(MILALIAConnectionDetailDataGridView cTarget,
            string strName, string strDescription, GetConnectionData getConnectionDataFunc, 
            SetConnectionData setConnectionDataFunc, GetDefault getDefaultFunc)
            : base(cTarget, getConnectionDataFunc, setConnectionDataFunc)
        {
            this.m_strName = strName;
            this.m_strDescription = strDescription;
            this.m_getDefaultFunc = getDefaultFunc;

            // Order matters: index 0, which is false, serves both as the initial cell value and as
            // the value shown when no data is attached.
            MILALIAComboBoxItem[] eipItemList = 
            {
                new MILALIAComboBoxItem(false, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_VALUE_INVALID),
                new MILALIAComboBoxItem(true, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_VALUE_VALID)
            };
            
            // Clearing first guarantees the list holds exactly these two items, whatever it
            // contained before.
            cComboboxItemList.Clear();
            cComboboxItemList.AddRange(eipItemList);
            cValueCell.Value = eipItemList[0].connectionValue;
        }   

        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                // バリデーションチェック結果の出力パラメータ
                bool bCheckResult = false;
                // CheckModeの値
                string strDefaultValue = string.Empty;

                bool bIsValidDevice = false;
                bool bValue = false;
                bool bIsEnable = false;

                // 引数チェックでDataがnullの場合は、初期化の処理を行う
                if ((cData == null) || (!cDataGridViewRow.Visible))
                {
                    // The detached state shows false with an empty default. bIsEnable stays false,
                    // so the row is locked.
                    bValue = cComboboxItemList[0].connectionValue;
                    strDefaultValue = string.Empty;
                }
                else
                {
                    // IP機器判定
                    uiResult = IsValidDevice(cData, cParser, out bIsValidDevice);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    //IP機器じゃない場合はアイテムに Value を保持しない
                    if (bIsValidDevice)
                    {
                        //IP機器の場合はアイテムに Value を保持
                        bValue = getConnectionDataFunc(cData);
                    } else {
                        // A device that fails the device test always shows false, whatever the
                        // stored flag says.
                        bValue = false;
                    }
                    
                    // チェック対象のバリューが Enumの中に存在するか確認する
                    uiResult = CheckValue(bValue, out bCheckResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bCheckResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    
                    //種別判定
                    uiResult = IsEnable(cData, cParser, out bIsEnable);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    MILALIAComboBoxItem cItem = null;

                    bCheckResult = false;
                    // Maps the delegate's default onto its list item, so the description uses the
                    // same "valid"/"invalid" wording as the combo box.
                    uiResult = ConvertDataToDisplay(this.m_getDefaultFunc(), out cItem, out bCheckResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bCheckResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    strDefaultValue = cItem.strDisplayString;
                }

                // Stored even when null, so the row later writes into whatever data it was last
                // attached to.
                cCurrentConnectionData = cData;

                this.UpdateItemName();     // 項目名の更新

                // セルの値の変更内容はset処理では反映させない
                this.cValueCell.Value = bValue;
                this.bEditable = bIsEnable;
                this.strDefaultValue = strDefaultValue;

                this.UpdateItemUnit();     // 単位文字列の更新

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                // The name-specific template gets the default display text as argument 0. A
                // template that refers to a higher index would make string.Format throw
                // FormatException, which is returned as SYSTEM_ERROR.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                               this.m_strDescription,
                                               strDefaultValue);
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        //IP機器判定
        protected virtual uint IsValidDevice(MILALIAConnectionData cData, EDSFileParser cParser, out bool bIsValidDevice)
        {
            bIsValidDevice = false;

            try
            {
                if (cData == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                //Manage IPの判定はUnit.bgu(unit catalog)に書かれているProductCodeを使用して判定する。
                if (MILALIAUnitCatalogDataCtrl.IsGeneric(cData.cOwnerStation.cUnitCatalogData.DeviceInfo))
                {
                    bIsValidDevice = false;
                } else {
                    bIsValidDevice = true;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        //種別判定
        protected virtual uint IsEnable(MILALIAConnectionData cData, EDSFileParser cParser, out bool bIsEnable)
        {
            bIsEnable = false;
            bool bProductCodeValue = false;

            try
            {
                if (SOLNORIAReturnCode.SUCCESS != this.IsValidDevice(cData, cParser, out bProductCodeValue))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //種別判定が有効な機器の判定値を渡す
                bIsEnable = bProductCodeValue;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
