// Missing from this assembly's files: the node numbers the Modbus device editor
// (ParamModbusDeviceDialogEditorControl) names: the entity's update status flag it raises around its
// check run, and the item it always reports as included. The values are chosen (no file gives them).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum MultipleElements : uint
    {
        MOL_ENTITY_UPDATE_STATUS_FLAG = 0x7F000001,
    }

    public enum FXUItemID : uint
    {
        FX5UCPUFX_CAN_USE_S_81_OUTPUT_AFTER_EVERY_SCAN = 0x7F000081,
    }
}
