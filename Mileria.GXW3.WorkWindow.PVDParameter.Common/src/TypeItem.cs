/*
 * Item kinds numbered 0 to 7: None, parent and child titles, then kinds such as Combo, Label and
 * CheckBox.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public enum TypeItem
    {
        None = 0,
        TitleParent = 1,
        TitleChild = 2,
        Combo = 3,
        Label = 4,
        IPAdress = 5,
        Detail = 6,
        CheckBox = 7,
    }
}
