// Written from its callers (the ladder editor's local index register check, 089): the names of the
// CPU parameter groups that stand as children of the project's parameter info element (the
// online operation dialog, 274, finds the "DeviceSettings" child the same way).
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo
{
    public static class ParameterInfo
    {
        /// <summary>A CPU parameter group; its name (ToString) is the group element's name.</summary>
        public enum CPUParameter
        {
            DeviceSettings,
        }
    }
}
