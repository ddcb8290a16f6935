using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitTool;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    public partial class MakeWaveformDevMemDlg
    {
        /// <summary>The extended SRAM cassette's capacity code of the CPU (0 when none is set).</summary>
        private uint GetExtSRAM()
        {
            IndividualSetting setting = IndividualSettingAccessor.GetInstance().GetIndividualSetting(GUNIDConstant.GUNID_EXT_SRAM_CASSETTE);
            return (setting.Setting != null && setting.Setting.Length > 0) ? setting.Setting[0] : 0u;
        }
    }
}
