/*
 * Status icon indices; StatusCountMax (3) equals the number of the three statuses before it.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public enum IconIndex
    {
        Status_Default		= 0x00,	// 通常のアイコン
        Status_Changed		= 0x01,	// 変更されたアイコン
        Status_Error		= 0x02, // 異常がある場合のアイコン
        StatusCountMax		= 0x03	// 配列分 
    };
}
