/*
 * Numbered unit information categories: base, two power entries and slot.
 */
namespace EVNORIX3ConnectionSetting
{
    /// <summary>
    /// ユニット情報の情報種別
    /// </summary>
    public enum InfoType
    {
        BaseInfo = 0,
        PowerInfo1 = 1,
        PowerInfo2 = 2,
        SlotInfo = 3
    }
}
