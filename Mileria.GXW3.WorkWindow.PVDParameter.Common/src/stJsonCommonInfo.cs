/*
 * Holds the common JSON section: its type tag, instance count and JSON file version.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct stJsonCommonInfo
    {
        public string szType;         // 必ず「Common」
        public int InstanceNum;       // インスタンス数
        public int iVersion;          // Jsonファイルバージョン
    }
}
