// The members of OPCUASecurityParameterFXV whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class OPCUASecurityParameterFXV
    {
        public virtual bool CloseTool()
        {
            // No tool window is opened from this element: there is nothing left open.
            return true;
        }
    }
}
