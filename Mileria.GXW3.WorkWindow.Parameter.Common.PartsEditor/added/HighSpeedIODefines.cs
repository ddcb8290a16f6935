// Missing from this assembly's files: the input check modes of a high-speed input channel as
// ParameterHighSpeedIOItemController reads them from the I/O check table (its comments give the
// order: rise, fall, rise/fall, rise with pulse catch; 0 leaves the channel unmarked), and the item
// property types the high-speed I/O setting dialog's grid (ParamHighSpeedIODlgPartsCtrl) builds its
// cells by, numbered as its comments give them.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum InputCheckMode : uint
    {
        Rise = 1,
        Fall = 2,
        RiseFall = 3,
        RisePulseCatch = 4,
    }

    public enum PropertyType : ushort
    {
        PropertyTypeString = 0x02,
        PropertyTypeNum = 0x03,
        PropertyTypeID_ComboList = 0x06,
        PropertyTypeCombo = 0x07,
        PropertyTypeCombo_List = 0x08,
        PropertyTypeNetworkNo = 0x1F,
    }
}
