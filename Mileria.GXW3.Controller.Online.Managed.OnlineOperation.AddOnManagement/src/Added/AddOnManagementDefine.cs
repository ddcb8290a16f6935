// Written from its callers (the add-on management and consistency check dialogs): the language
// in which add-on texts (help text, function names: their "en-US", "ja-JP", "zh-CN" entries) are
// shown, and the platforms a unit add-on package's header can target (its 64-bit target platform
// mask, one bit a unit type: bit n stands for unit type n).
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public static class AddOnManagementDefine
    {
        public enum LanguageType
        {
            English,
            Japanese,
            Chinese
        }

        /// <summary>One bit of a package's target platform mask and the unit type it stands for.</summary>
        public struct PlatformInfoStruct
        {
            public ulong TargetPlatform;
            public uint UnitType;

            public PlatformInfoStruct(ulong targetPlatform, uint unitType)
            {
                TargetPlatform = targetPlatform;
                UnitType = unitType;
            }
        }

        /// <summary>The 64 platform bits, bit n for unit type n.</summary>
        public static readonly System.Collections.Generic.List<PlatformInfoStruct> PlatformInfoList = CreatePlatformInfoList();

        private static System.Collections.Generic.List<PlatformInfoStruct> CreatePlatformInfoList()
        {
            System.Collections.Generic.List<PlatformInfoStruct> list = new System.Collections.Generic.List<PlatformInfoStruct>();
            for (int bit = 0; bit < 64; bit++)
            {
                list.Add(new PlatformInfoStruct(1UL << bit, (uint)bit));
            }
            return list;
        }
    }
}
