// Missing from this assembly's files: how an adjusted item of the device/label memory area
// changed against its earlier value (CAdjustItemData.Compare).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel
{
    public enum AdjustChangedType
    {
        NoChange = 0,
        InCrease = 1,
        DeCrease = 2,
    }
}
