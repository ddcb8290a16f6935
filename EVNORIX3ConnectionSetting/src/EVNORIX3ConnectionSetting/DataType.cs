/*
 * Numbered kinds of unit data, starting at 1 with Series and ending with CpuNo.
 */
namespace EVNORIX3ConnectionSetting
{
    /// <summary>
    /// ユニット情報のデータ種別
    /// </summary>
    public enum DataType
    {
        Series = 1,
        Code = 2,
        ExCode = 3,
        Kind = 4,
        Io = 5,
        CpuNo = 6
    }
}
