using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitTool
{
    /// <summary>
    /// The unit tools' individual settings: words kept per setting ID (GUNID) for the running
    /// suite. A setting never written has no words (Setting is null).
    /// </summary>
    public class IndividualSetting
    {
        public ushort[] Setting { get; set; }
    }

    public class IndividualSettingAccessor
    {
        private static readonly IndividualSettingAccessor s_instance = new IndividualSettingAccessor();

        private readonly Dictionary<int, IndividualSetting> m_settings = new Dictionary<int, IndividualSetting>();

        public static IndividualSettingAccessor GetInstance()
        {
            return s_instance;
        }

        /// <summary>The setting of the ID; one with no words when nothing was stored under it.</summary>
        public IndividualSetting GetIndividualSetting(int gunid)
        {
            IndividualSetting setting;
            lock (m_settings)
            {
                if (!m_settings.TryGetValue(gunid, out setting))
                {
                    setting = new IndividualSetting();
                    m_settings.Add(gunid, setting);
                }
            }
            return setting;
        }
    }

    /// <summary>Setting IDs of the individual settings the waveform tool reads.</summary>
    public static class GUNIDConstant
    {
        /// <summary>The D/A unit's internal waveform memory: word 0 is the memory card code.</summary>
        public const int GUNID_DA_INTERNAL_LRAM = 1;

        /// <summary>The CPU's extended SRAM cassette: word 0 is its capacity code (0: none).</summary>
        public const int GUNID_EXT_SRAM_CASSETTE = 2;
    }

    public static class GlobalFunction
    {
        /// <summary>Card code of the extension waveform memory (raises the point and address limits).</summary>
        public const ushort CARD_CODE_WF_EXTENSION = 0x0002;
    }
}
