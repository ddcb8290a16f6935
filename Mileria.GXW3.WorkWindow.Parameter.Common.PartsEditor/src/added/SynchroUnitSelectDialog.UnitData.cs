namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The unit-setting writes of the synchronization unit dialog that the first commit calls but
    /// does not hold: the network-unit and input-unit settings (the two values GetEntityUnitData
    /// reads) written back into the editing element.
    /// </summary>
    public partial class SynchroUnitSelectDialog
    {
        // ユニット情報の設定
        private bool SetEntityUnitData()
        {
            if (null == m_entityAccessor)
                return false;

            bool bNetworkUnit = NetworkUnit;
            if (0 != m_entityAccessor.SetEditingValue_Boolean(NID_Network_UnitSetting, ref bNetworkUnit))
                return false;

            bool bInputUnit = InputUnit;
            if (0 != m_entityAccessor.SetEditingValue_Boolean(NID_Input_UnitSetting, ref bInputUnit))
                return false;

            return true;
        }

        // ユニット情報の設定 (after IsUnitSettings has taken them from the edit list)
        private bool SetEntityUnitDataAll()
        {
            return SetEntityUnitData();
        }

        // 同期化対象に含まれるユニット情報の設定
        private bool SetEntityUnitIncluded()
        {
            IsUnitSettings();
            return SetEntityUnitData();
        }

        // 同期化設定をユニット情報へ反映: the unit settings were written with the slot words
        // above; no other store holds them here.
        private bool UpdateSynchroDataToUnitData()
        {
            return true;
        }
    }
}
