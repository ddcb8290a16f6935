/*
 * A yes/no row whose editability follows a check-mode row. The constructor subscribes to that
 * row's selection and cell-change events. When check mode turns on, this row is locked and forced
 * to true; when it turns off, the row becomes editable again. IsEnable applies the same rule at
 * attach time: the row is enabled only for a device that passes IsValidDevice, and only while
 * cData.bCheckMode is false.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Parser.CIP;
    using Mileria.SOLNORIA.Utility;
    
    internal class MILALIAConnectionDetailRowCheckIdentity : MILALIAConnectionDetailRowCheckModeBase
    {
        public MILALIAConnectionDetailRowCheckIdentity(MILALIAConnectionDetailDataGridView cTarget,
            string in_strName, string strDescription,
            MILALIAConnectionDetailRowComboBox<bool>.GetConnectionData getConnectionDataFunc,
            MILALIAConnectionDetailRowComboBox<bool>.SetConnectionData setConnectionDataFunc,
            GetDefault getDefaultFunc,
            MILALIAConnectionDetailRowCheckMode cCheckMode)
            : base(cTarget, in_strName, strDescription, getConnectionDataFunc, setConnectionDataFunc, getDefaultFunc)
        {
            // Two paths feed the same handler. A selection change passes the new value directly,
            // while a cell change rereads it from the attached data.
            cCheckMode.SelectedIndexChanged += OnCompatibleModeSelectedIndexChanged;
            cCheckMode.CellValueChanged += OnCompatibleModeCellValueChanged;
        }
        
        private void OnCompatibleModeSelectedIndexChanged(MILALIAConnectionDetailRowComboBox<bool> cSender, bool changedValue)
        {
            OnCompatibleModeChanged(changedValue);
        }

        private uint OnCompatibleModeCellValueChanged()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // This reads the check mode through cCurrentConnectionData. If nothing is
                // attached, the resulting exception is reported as SYSTEM_ERROR.
                uiResult = OnCompatibleModeChanged(cCurrentConnectionData.bCheckMode);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return uiResult;
        }

        private uint OnCompatibleModeChanged(bool changedValue)
        {
            try
            {
                // True locks the row and sets its cell to true. False only unlocks it and keeps
                // whatever value the cell held.
                if (changedValue)
                {
                    this.bEditable = false;
                    this.cValueCell.Value = true;
                }
                else
                {
                    this.bEditable = true;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        //種別判定
        protected override uint IsEnable(MILALIAConnectionData cData, EDSFileParser cParser, out bool bIsEnable)
        {
            bIsEnable = false;
            bool bProductCodeValue = false;

            try
            {
                // Null data is rejected with INVALID_ARGS before the device test can dereference
                // it.
                if (cData == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if (SOLNORIAReturnCode.SUCCESS != this.IsValidDevice(cData, cParser, out bProductCodeValue))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                //種別判定が無効な機器の場合、制御不可
                if (!bProductCodeValue)
                {
                    // An invalid device returns SUCCESS with bIsEnable still false, so the row is
                    // simply locked rather than reported as an error.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                //CheckModeの判定値によって制御可否を請求
                if (cData.bCheckMode)
                {
                    //Checkモードの判定値がONの場合は制御不可
                    bIsEnable = false;
                }
                else
                {
                    //Checkモードの判定値がOFFの場合は制御可能
                    bIsEnable = true;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
