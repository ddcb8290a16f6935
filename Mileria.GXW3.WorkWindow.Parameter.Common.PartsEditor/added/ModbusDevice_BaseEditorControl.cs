// Missing from this assembly's files: the tree status image numbers the Modbus device editor
// (ModbusDeviceDialogEditor_DialogEditControl) compares node images and category status with,
// named through BaseEditorControl. The numbers are those EditorControl (266) uses: 0 default,
// 1 changed, 2 error.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public static class BaseEditorControl
    {
        public enum ParameterCheckResult
        {
            Default = 0,
            Changed = 1,
            Error = 2,
        }
    }
}
